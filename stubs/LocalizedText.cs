// Stand-in for the Smart Localization plug-in's LocalizedText: strings come from the game's Localization.resx beside the dll.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
    public class LocalizedText : MonoBehaviour
    {
        static Dictionary<string, string> strings;

        public void SetKey(string key)
        {
            strings ??= XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Localization.resx")).Root.Elements("data")
                .ToDictionary(d => (string)d.Attribute("name"), d => (string)d.Element("value"));
            GetComponent<Text>().text = strings[key];
        }
    }
}
