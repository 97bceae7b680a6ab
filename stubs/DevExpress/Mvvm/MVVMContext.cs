// Stand-in for the DevExpress WinForms MVVMContext (DevExpress is not served here): one POCO view model per view, one-way bindings, command buttons.
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;

namespace DevExpress.Utils.MVVM
{
    public class MVVMContext : Component, ISupportInitialize
    {
        object viewModel;
        Type viewModelType;

        public MVVMContext() { }
        public MVVMContext(IContainer container) { container.Add(this); }

        public Control ContainerControl { get; set; }

        /// <summary>The view-model type GetViewModel creates; changing it to a type the current view model is not drops that view model.</summary>
        public Type ViewModelType
        {
            get => viewModelType;
            set
            {
                viewModelType = value;
                if (viewModel != null && value != null && !value.IsInstanceOfType(viewModel)) viewModel = null;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Creates the view model once, through ViewModelSource, from ViewModelType (or TViewModel when ViewModelType is not one).</summary>
        public TViewModel GetViewModel<TViewModel>()
        {
            if (!(viewModel is TViewModel))
                viewModel = ViewModelSource.Create(viewModelType != null && typeof(TViewModel).IsAssignableFrom(viewModelType) ? viewModelType : typeof(TViewModel));
            return (TViewModel)viewModel;
        }

        public MVVMContextFluentAPI<TViewModel> OfType<TViewModel>() => new(this);

        /// <summary>A click runs the method; Can&lt;Method&gt;(same arguments), when declared, sets Enabled and is re-read on RaiseCanExecuteChanged.</summary>
        public void BindCommand<TViewModel>(Control control, Expression<Action<TViewModel>> commandSelector)
        {
            var vm = GetViewModel<TViewModel>();
            var call = (MethodCallExpression)commandSelector.Body;
            var execute = commandSelector.Compile();
            var args = Expression.Lambda<Func<object[]>>(Expression.NewArrayInit(typeof(object),
                call.Arguments.Select(a => Expression.Convert(a, typeof(object))))).Compile()();
            var canExecute = vm.GetType().GetMethod("Can" + call.Method.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, call.Method.GetParameters().Select(p => p.ParameterType).ToArray(), null);
            bool CanExecute() => canExecute == null || (bool)canExecute.Invoke(vm, args);

            control.Enabled = CanExecute();
            control.Click += (s, e) => { if (CanExecute()) execute(vm); };
            if (vm is IPOCOViewModel poco)
                poco.POCOState.CanExecuteChanged += name => { if (name == call.Method.Name) control.Enabled = CanExecute(); };
        }
    }

    public class MVVMContextFluentAPI<TViewModel>
    {
        readonly MVVMContext context;
        public MVVMContextFluentAPI(MVVMContext context) { this.context = context; }

        /// <summary>One-way: sets target.Property from the view-model property now and whenever the view model raises
        /// PropertyChanged for it (or for all properties). Non-string values going into a string property are converted with ToString.</summary>
        public void SetBinding<TTarget, TTargetValue, TValue>(TTarget target, Expression<Func<TTarget, TTargetValue>> propertyExpression,
            Expression<Func<TViewModel, TValue>> sourcePropertyExpression) where TTarget : class
        {
            var vm = context.GetViewModel<TViewModel>();
            var targetProperty = (PropertyInfo)POCOViewModelExtensions.GetMember(propertyExpression.Body);
            var sourceName = POCOViewModelExtensions.GetMember(sourcePropertyExpression.Body).Name;
            var source = sourcePropertyExpression.Compile();
            void Push()
            {
                object value = source(vm);
                if (targetProperty.PropertyType == typeof(string) && value != null && !(value is string)) value = value.ToString();
                targetProperty.SetValue(target, value);
            }
            Push();
            if (vm is INotifyPropertyChanged notify)
                notify.PropertyChanged += (s, e) => { if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == sourceName) Push(); };
        }
    }
}
