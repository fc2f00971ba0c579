/*
 * Serializable entry for one link with an integer id, name and checked flag; the flag's setter
 * writes only on change.
 */
namespace RvDeepClean.DataModels
{
    using System;
    using System.Reflection;

    [Serializable]
    [Obfuscation(Exclude = true)]
    public class LinkItem
    {
        public int IdInt { get; set; }
        public string Name { get; set; }
        public bool IsChecked 
        { 
            get { return _isChecked; } 
            set { if (_isChecked != value) { _isChecked = value; } } 
        }
        public bool _isChecked;
    }
}
