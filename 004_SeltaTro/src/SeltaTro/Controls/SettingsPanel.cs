using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Template.Forms;
using SeltaTro.Utility;

namespace SeltaTro.Controls
{
    /// <summary>
    /// An editor page of named values: one row per value, a caption and a button showing it.
    /// Pressing the button asks for a new value (text, number, or a choice from a list); the page
    /// reads the values when shown and writes them when saved.
    /// </summary>
    public class FieldsPanel : AdminPanel
    {
        class Field
        {
            public string Caption;
            public Func<string> Read;
            public Action<string> Write;
            public bool Numeric, Secret;
            public Func<DataTable> Choices;
            public Button Button;
            public string Value;
        }

        readonly List<Field> fields = new List<Field>();

        public FieldsPanel()
        {
            BackColor = Color.Gainsboro;
            OnShown += delegate { foreach (Field f in fields) Show(f, f.Read()); };
            OnSave += delegate { foreach (Field f in fields) f.Write(f.Value); };
        }

        /// <summary>Choices is a table of Caption and Value; the button shows the caption of the value held.</summary>
        protected void AddField(string Caption, Func<string> Read, Action<string> Write, bool Numeric = false, bool Secret = false, Func<DataTable> Choices = null)
        {
            Field f = new Field { Caption = Caption, Read = Read, Write = Write, Numeric = Numeric, Secret = Secret, Choices = Choices };
            int top = 10 + fields.Count * 52;
            Controls.Add(new Label3D { Text = Caption, Location = new Point(10, top), Size = new Size(260, 42), Font = new Font("Arial", 14F, FontStyle.Bold), TextPosition = TextAlignment.CenterLeft });
            f.Button = new Button { Location = new Point(280, top), Size = new Size(300, 42), Font = new Font("Arial", 12F, FontStyle.Bold), BackColor = Color.Silver };
            f.Button.Click += delegate
            {
                try
                {
                    if (f.Choices != null)
                    {
                        object v = frmDialog.Instance.ShowGallery(f.Choices(), f.Caption, "Caption", "Value");
                        if (v != null) Show(f, v.ToString());
                    }
                    else if (f.Numeric)
                    {
                        double d = Convert.ToDouble(string.IsNullOrEmpty(f.Value) ? "0" : f.Value);
                        if (frmDialog.Instance.GetNumericValue(f.Caption, ref d) == DialogResult.OK) Show(f, d.ToString());
                    }
                    else
                    {
                        string v = f.Value;
                        if (frmDialog.Instance.GetStringValue(f.Caption, ref v) == DialogResult.OK) Show(f, v);
                    }
                }
                catch (Exception ex)
                {
                    SeltaTro.Forms.ErrorDialog.ShowException(ex);
                }
            };
            Controls.Add(f.Button);
            fields.Add(f);
        }

        void Show(Field f, string Value)
        {
            f.Value = Value;
            string text = Value;
            if (f.Choices != null)
                foreach (DataRow row in f.Choices().Rows)
                    if (Convert.ToString(row["Value"]) == Value) text = Convert.ToString(row["Caption"]);
            f.Button.Text = f.Secret && !string.IsNullOrEmpty(Value) ? "********" : text;
        }
    }

    /// <summary>A page of local settings (LocalSettings node and key per row).</summary>
    public class SettingsPanel : FieldsPanel
    {
        protected void AddSetting(string Caption, string Node, string Key, string Default, bool Numeric = false, bool Secret = false)
        {
            AddField(Caption, () => LocalSettings.ReadString(Node, Key, Default), v => LocalSettings.WriteString(Node, Key, v), Numeric, Secret);
        }
    }
}
