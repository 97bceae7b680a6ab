// Stand-in for DevExpress.Mvvm view-model helpers (DevExpress is not served here): attributes, extensions, per-view-model state.
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.Mvvm.Native;

namespace DevExpress.Mvvm.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Class)]
    public class POCOViewModelAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandAttribute : Attribute { }
}

namespace DevExpress.Mvvm.Native
{
    /// <summary>Implemented by every generated view model; gives access to its state.</summary>
    public interface IPOCOViewModel { POCOViewModelState POCOState { get; } }

    /// <summary>What a generated view model keeps besides its own fields: services, parent, parameter, event handlers.</summary>
    public sealed class POCOViewModelState
    {
        PropertyChangedEventHandler propertyChanged;
        IServiceContainer serviceContainer;

        public object ParentViewModel { get; set; }
        public object Parameter { get; set; }
        public IServiceContainer ServiceContainer => serviceContainer ??= new ServiceContainer(() => ParentViewModel);

        /// <summary>Raised with the method name by RaiseCanExecuteChanged.</summary>
        public event Action<string> CanExecuteChanged;

        public void AddPropertyChanged(PropertyChangedEventHandler handler) => propertyChanged += handler;
        public void RemovePropertyChanged(PropertyChangedEventHandler handler) => propertyChanged -= handler;
        public void RaisePropertyChanged(object sender, string propertyName) => propertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyName));
        public void RaiseCanExecuteChanged(string methodName) => CanExecuteChanged?.Invoke(methodName);
    }
}

namespace DevExpress.Mvvm
{
    public static class POCOViewModelExtensions
    {
        /// <summary>Looks in the view model's own container, then its parent's, then ServiceContainer.Default.</summary>
        public static T GetService<T>(this object viewModel) where T : class
            => viewModel is ISupportServices support ? support.ServiceContainer.GetService<T>() : ServiceContainer.Default.GetService<T>();

        public static void RaisePropertyChanged<T, TProperty>(this T viewModel, Expression<Func<T, TProperty>> propertyExpression)
            => (viewModel as IPOCOViewModel)?.POCOState.RaisePropertyChanged(viewModel, GetMember(propertyExpression.Body).Name);

        /// <summary>Tells listeners that every property may have changed (empty property name).</summary>
        public static void RaisePropertiesChanged(this object viewModel)
            => (viewModel as IPOCOViewModel)?.POCOState.RaisePropertyChanged(viewModel, string.Empty);

        /// <summary>Re-evaluates Can&lt;Method&gt;() for the commands bound to the named method (the arguments are ignored).</summary>
        public static void RaiseCanExecuteChanged<T>(this T viewModel, Expression<Action<T>> methodExpression)
            => (viewModel as IPOCOViewModel)?.POCOState.RaiseCanExecuteChanged(((MethodCallExpression)methodExpression.Body).Method.Name);

        internal static System.Reflection.MemberInfo GetMember(Expression body)
            => ((MemberExpression)(body is UnaryExpression unary ? unary.Operand : body)).Member;
    }
}
