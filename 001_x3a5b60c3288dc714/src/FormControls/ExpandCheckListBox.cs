/*
 * Two field templates that differ only in the editor they build: each exposes a one-entry label
 * map for FieldModel.ItemsSourceProperty through FieldLabels, and each CreateEditor call returns a
 * new editor.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace FormControls
{
    /// <summary>
    /// Field template that creates an editor for several values
    /// </summary>
    public class MultiValueFieldTemplate : FieldTemplateBase
    {
        //additional properties
        public string[] Fields { get; set; }

        /// <summary>
        /// Each template instance holds its own map, so changing one template's entries leaves
        /// other templates untouched.
        /// </summary>
        private Dictionary<DependencyProperty, string> _visibleProperties = new Dictionary<DependencyProperty, string>()
        {
            {FieldModel.ItemsSourceProperty, "ItemsSource"}
        };

        protected override Dictionary<DependencyProperty, string> FieldLabels => _visibleProperties;

        protected override System.Windows.Controls.Control CreateEditor(object d)
        {
            // Fields is read on every call, so editors created after Fields changes receive the
            // new array; the argument d is not used.
            return new MultiValueEditor() { AdditionalDependecyProperties = Fields };
        }
    }

    /// <summary>
    /// Field template that creates an editor for a single value
    /// </summary>
    public class SingleValueFieldTemplate : FieldTemplateBase
    {
        private Dictionary<DependencyProperty, string> _visibleProperties = new Dictionary<DependencyProperty, string>()
        {
            {FieldModel.ItemsSourceProperty, "ItemsSource"}
        };

        protected override Dictionary<DependencyProperty, string> FieldLabels => _visibleProperties;

        protected override System.Windows.Controls.Control CreateEditor(object d)
        {
            // The argument d is ignored, and no extra properties are passed.
            return new SingleValueEditor();
        }
    }
}
