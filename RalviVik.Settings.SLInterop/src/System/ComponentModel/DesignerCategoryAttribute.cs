/*
 * Declares a class attribute, inherited by subclasses and allowed once per class, holding one
 * category string read through Category.
 */
using System;

namespace System.ComponentModel {
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class DesignerCategoryAttribute : Attribute {
        string category;

        /// <summary>
        /// Category becomes empty, not null.
        /// </summary>
        public DesignerCategoryAttribute() {
            this.category = string.Empty;
        }

        public DesignerCategoryAttribute(string category) {
            this.category = category;
        }

        public string Category {
            get { return category; }
        }
    }
}
