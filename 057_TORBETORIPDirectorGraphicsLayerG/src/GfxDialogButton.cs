/*
 * A plain data holder describing one dialog button: its text, command and parameter, default and
 * cancel roles, focus and tab settings, whether a click closes the form, and an optional IsEnabled
 * binding path. All constructors chain down to the seven-argument one, which sets every property.
 */
using System;
using System.Windows.Input;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class GfxDialogButton
    {
        public string Text { get; set; }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
        public bool IsDefault { get; set; }
        public bool IsCancel { get; set; }
        public bool Focusable { get; set; }
        public bool CloseFormOnClick { get; set; }
        public Int32? TabIndex { get; set; }
        public bool IsTabStop { get; set; }
        public String IsEnabledBinding { get; set; }

        /// <summary>
        /// Gives empty text, no command or parameter, neither default nor cancel, closes the form
        /// on click and is focusable.
        /// </summary>
        public GfxDialogButton()
            : this("", null, null, false, false, true)
        { }

        /// <summary>
        /// The parameter is null, and the chain then supplies close-on-click true and focusable
        /// true.
        /// </summary>
        public GfxDialogButton(string _text, ICommand _command, bool _isDefault, bool _isCancel = false)
            : this(_text, _command, null, _isDefault, _isCancel)
        { }

        public GfxDialogButton(string _text, ICommand _command, object _commandParameter, bool _isDefault, bool _isCancel)
            : this(_text, _command, _commandParameter, _isDefault, _isCancel, true)
        { }

        public GfxDialogButton(string _text, ICommand _command, object _commandParameter, bool _isDefault, bool _isCancel, bool _closeFormOnClick)
            : this(_text, _command, _commandParameter, _isDefault, _isCancel, _closeFormOnClick, true)
        { }

        /// <summary>
        /// Every chain ends here. TabIndex starts as null, IsTabStop as true and IsEnabledBinding
        /// as null, whatever the arguments.
        /// </summary>
        public GfxDialogButton(string _text, ICommand _command, object _commandParameter, bool _isDefault, bool _isCancel, bool _closeFormOnClick, bool _Focusable)
        {
            Text = _text;
            Command = _command;
            CommandParameter = _commandParameter;
            IsDefault = _isDefault;
            IsCancel = _isCancel;
            CloseFormOnClick = _closeFormOnClick;
            TabIndex = null;
            IsTabStop = true;
            IsEnabledBinding = null;
            Focusable = _Focusable;
        }
    }
}
