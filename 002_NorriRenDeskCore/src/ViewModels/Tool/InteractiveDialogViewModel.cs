/*
 * Backs a HandyControl dialog: the view shows Message, Result carries the text handed back through
 * IDialogResultable, and closing runs whatever the view puts in CloseAction.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using HandyControl.Tools.Extension;
using System;

namespace NorriRen.Desk.Core.ViewModels.Tool
{
    public class InteractiveDialogViewModel : ViewModelBase, IDialogResultable<string>
    {
        private string _result;
        /// <summary>
        /// 消息
        /// </summary>
        private string _message;
        /// <summary>
        /// 关弹窗
        /// </summary>
        public Action CloseAction { get; set; }

        /// <summary>
        /// TextBox中显示的文本
        /// </summary>
        public string Result
        {
            get => _result;
            // MvvmLight's Set raises PropertyChanged only when the value actually changes.
            set => Set(ref _result, value);
        }
        /// <summary>
        /// TextBox中显示的文本
        /// </summary>
        public string Message
        {
            get => _message;
            set => Set(ref _message, value);
        }
        /// <summary>
        /// 取消按钮关闭命令
        /// </summary>
        public RelayCommand CloseCmd =>
            new(() =>
            {
                // Each read of CloseCmd builds a new command, and with no CloseAction assigned it
                // does nothing.
                CloseAction?.Invoke();  // 关闭弹窗
            });
    }
}
