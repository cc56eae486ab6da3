// Stand-in for Serenity.ComponentModel: the row, form and column attributes that the
// dynamic data (Form, Columns, Lookup scripts) and the permission checks read.
using System;

namespace Serenity.ComponentModel
{
    public class InstanceNameAttribute : Attribute { public string Value; public InstanceNameAttribute(string value) { Value = value; } }
    public class ReadPermissionAttribute : Attribute { public string Permission; public ReadPermissionAttribute(string permission) { Permission = permission; } }
    public class ModifyPermissionAttribute : Attribute { public string Permission; public ModifyPermissionAttribute(string permission) { Permission = permission; } }
    public class LookupScriptAttribute : Attribute { public string Key; public LookupScriptAttribute(string key) { Key = key; } }
    public class FormScriptAttribute : Attribute { public string Key; public FormScriptAttribute(string key) { Key = key; } }
    public class ColumnsScriptAttribute : Attribute { public string Key; public ColumnsScriptAttribute(string key) { Key = key; } }
    public class BasedOnRowAttribute : Attribute { public Type RowType; public BasedOnRowAttribute(Type rowType) { RowType = rowType; } }
    public class VisibleAttribute : Attribute { public bool Value; public VisibleAttribute(bool value = true) { Value = value; } }
    /// <summary>
    /// Carries no settings in this stub, unlike Serenity's, which takes properties such as ItemType
    /// and IdField.
    /// </summary>
    public class EditLinkAttribute : Attribute { }

    public abstract class EditorTypeAttribute : Attribute
    {
        public string Type;
        protected EditorTypeAttribute(string type) { Type = type; }
    }

    /// <summary>
    /// Takes only a row type here and reads that row's LookupScript key; Serenity's can also be
    /// given the lookup key as a string.
    /// </summary>
    public class LookupEditorAttribute : EditorTypeAttribute
    {
        public Type RowType;
        public bool InplaceAdd { get; set; }
        public LookupEditorAttribute(Type rowType) : base("Lookup") { RowType = rowType; }
    }

    public class TextAreaEditorAttribute : EditorTypeAttribute
    {
        public int Rows { get; set; }
        public TextAreaEditorAttribute() : base("TextArea") { }
    }

    public class ImageUploadEditorAttribute : EditorTypeAttribute
    {
        public string FilenameFormat { get; set; }
        public bool Multiple, AllowNonImage;
        public ImageUploadEditorAttribute() : base("ImageUpload") { }
        protected ImageUploadEditorAttribute(string type) : base(type) { Multiple = true; }
    }

    public class MultipleImageUploadEditorAttribute : ImageUploadEditorAttribute
    {
        public MultipleImageUploadEditorAttribute() : base("MultipleImageUpload") { }
    }

    public class MultipleFileUploadEditorAttribute : ImageUploadEditorAttribute
    {
        public MultipleFileUploadEditorAttribute() : base("MultipleFileUpload") { AllowNonImage = true; }
    }
}
