using BrinoLix.ElementExtentions.StorageClasses;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Framing.Modeling.Plates.TopBottomPlates.Model
{
    public class AdditionalSerializableSettingsBase
    {
        public List<KeyValue> SerializedSettings { get; set; } = new List<KeyValue>();

        /// <summary>
        /// Keeps the value as XML under its key; a later value for the key replaces it.
        /// </summary>
        public void SetSerializedSetting<T>(string key, T value)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            SerializedSettings.RemoveAll(setting => setting.Key == key);
            SerializedSettings.Add(new KeyValue { Key = key, Value = writer.ToString() });
        }
    }
}
