/*
 * Carries one KeyboardKey to key-preview handlers, which may set Ignore, false at construction, to
 * mark the key as ignored.
 */
using System.Windows.Forms;

namespace SeltaTro.Controls
{
    public class KeyPreviewArgs
    {
        KeyboardKey _key;

        public KeyPreviewArgs(KeyboardKey key)
        {
            this.Ignore = false;

            this._key = key;
        }

        public KeyboardKey key { get { return this._key; } }

        bool _ignore;

        public bool Ignore { get { return this._ignore; } set { this._ignore = value; } }
    }
}
