/*
 * Copies the process environment variables into a string-keyed dictionary by casting each
 * DictionaryEntry's key and value to string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrinoLix.Utilities.AppDomainUtils
{
    public class EnviromentVariables
    {
        public static Dictionary<string, string> GetEnvironmentVariables()
        {
            return Environment.GetEnvironmentVariables()
                  .Cast<System.Collections.DictionaryEntry>()
                  .ToDictionary(kvp => (string)kvp.Key, kvp => (string)kvp.Value);
        }
    }
}
