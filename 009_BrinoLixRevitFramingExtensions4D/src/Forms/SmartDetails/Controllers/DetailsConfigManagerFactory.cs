/*
 * Picks the configuration manager that backs the smart details tree window from a global tool-type
 * setting, passing the caller's arguments through to either the MEP hanger manager or the general
 * settings manager.
 */
using BrinoLix.CommonControls.UI.TreeConfiguration;
using BrinoLix.Common.Excecutors.Implementations;
using BrinoLix.Repository.Configuration;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows;
using BrinoLix.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using BrinoLix.Revit.FramingExtensions4D.Forms.SmartDetails.VM;
using System.Collections.Generic;
using BrinoLix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

namespace BrinoLix.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers
{
    public static class DetailsConfigManagerFactory
    {
        public static IConfigManagerVM<DetailsConfigurationTreeWindowVM> Create(SmartDetailsConfigurationType configType, UIApplication uiApp, TreeConfigMainWindow window, Document doc, bool isUpdate, List<SmartDetailHost> selectedElements, SmartDetailsConfiguration externalConfigFromElement = null, bool isOneUpdate = false, bool canBeModless = true, ActionExecutor actionExecutor = null)
        {
            // The choice reads static global state, not any argument, so that setting must be set
            // before this call.
            if (SmartDetailsGlobalSettings.SmartDetailsToolType.IsMepHanges())
            {
                // The document and action executor are not passed to this manager.
                return new MepConfigurationsManager(configType, uiApp, window, isUpdate, selectedElements, externalConfigFromElement, isOneUpdate, canBeModless);
            }

            // All other tool types get this manager with every argument, including the optional
            // executor.
            return new ConfigManagerSettings(configType, uiApp, window, doc, isUpdate, selectedElements, externalConfigFromElement, isOneUpdate, canBeModless, actionExecutor);
        }
    }
}
