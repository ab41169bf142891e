/*
 * Renames a Revit view to a prefix plus a given name and reads the name back to see whether it
 * took. With the retry flag, up to 50 numbered variants are attempted; otherwise one attempt is
 * made, and a mismatch is logged and returns false.
 */
namespace BrinoLix.Revit.FramingExtensions4D.Classes.WorkShop
{
  public class ViewConfigItem
  {
    /// <summary>
    /// Also returns true when the view is null, the combined name is blank, or an exception reaches
    /// the outer catch.
    /// </summary>
    public bool SetViewName(Autodesk.Revit.DB.View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
    {
      try
      {
        if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
        {
          if (tryToSetOtherNameIfFailedToSetPassedOne)
          {
            string candidateName = name;
            string baseName;
            // Strips trailing digits but keeps at least one character, so "Section 12" gives
            // "Section " and "123" gives "1".
            for (baseName = name; baseName.Length > 1 && char.IsDigit(baseName[baseName.Length - 1]); baseName = baseName.Substring(0, baseName.Length - 1)) { }
            // The first attempt uses the name as given, then "Section 1", "Section 2" and so on;
            // the candidate built on the fiftieth pass is never tried.
            for (int index = 1; index <= 50; ++index)
            {
              try
              {
                BrinoLix.ElementUtils.ViewExtensions.SetViewName(view, viewNamePrefix + candidateName);
                // Success is judged by reading the name back, not by the call returning without a
                // throw.
                if (BrinoLix.ElementUtils.ViewExtensions.GetViewName(view) == viewNamePrefix + candidateName)
                  return true;
                if (baseName[baseName.Length - 1] != ' ')
                  baseName += " ";
                candidateName = baseName + index.ToString();
              }
              catch
              {
                // After a throw, the index is appended to the unstripped name with no space, e.g.
                // "Section 121".
                candidateName = name + index.ToString();
              }
            }
          }
          else
          {
            try
            {
              BrinoLix.ElementUtils.ViewExtensions.SetViewName(view, viewNamePrefix + name);
            }
            catch
            {
              // A name that another view has makes the rename throw; the check below logs it.
            }
          }
          // A numbered name that took has already returned true, so this is reached with the
          // retry flag only when no attempt took.
          if (BrinoLix.ElementUtils.ViewExtensions.GetViewName(view) != viewNamePrefix + name)
          {
            if (addErrorsToLog)
              BrinoLix.Revit.FramingExtensions4D.Forms.AssemblyErrorReport.AssemblyErrorLoger.Log(BrinoLix.WorkshopDrawings.Assembly.Log.ReportItemType.Inconsistance, view, string.Format(BrinoLix.Revit.FramingExtensions4D.Resources.ML.SmartAssembliesML.GetString(BrinoLix.Revit.FramingExtensions4D.Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
            return false;
          }
        }
      }
      catch { }
      return true;
    }
  }
}
