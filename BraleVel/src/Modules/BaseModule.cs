using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;

namespace BraleVel.Modules
{
    /// <summary>
    /// The base of every module: a header with the title and project labels, and the MVVM
    /// context that gives the module its view model.
    /// </summary>
    public class BaseModule : XtraUserControl, ISupportViewModel
    {
        protected MVVMContext mvvmContext;
        protected LabelControl lblTitle;
        protected LabelControl lblProjectNo;
        protected LabelControl lblProjectName;

        public BaseModule(Type viewModelType)
        {
            mvvmContext = new MVVMContext { ContainerControl = this, ViewModelType = viewModelType };
            lblTitle = new LabelControl { Location = new Point(12, 8), AutoSize = true, Font = new Font(Font.FontFamily, 14F, FontStyle.Bold) };
            lblProjectNo = new LabelControl { Location = new Point(420, 6), AutoSize = true };
            lblProjectName = new LabelControl { Location = new Point(420, 22), AutoSize = true };
            Controls.AddRange(new Control[] { lblTitle, lblProjectNo, lblProjectName });
        }

        object ISupportViewModel.ViewModel => GetViewModel<object>();

        public T GetViewModel<T>()
        {
            return mvvmContext.GetViewModel<T>();
        }

        void ISupportViewModel.ParentViewModelAttached()
        {
            InitViewModel();
        }

        public virtual void InitViewModel()
        {
        }

        /// <summary>
        /// A dashboard counter: its value in large type with the caption below it.
        /// </summary>
        protected LabelControl AddCounter(string caption, int x, int y)
        {
            var value = new LabelControl { Location = new Point(x, y), Font = new Font(Font.FontFamily, 16F, FontStyle.Bold) };
            Controls.Add(value);
            Controls.Add(new LabelControl { Text = caption, Location = new Point(x, y + 32) });
            return value;
        }
    }
}
