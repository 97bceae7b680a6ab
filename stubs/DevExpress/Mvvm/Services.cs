// Stand-in for DevExpress.Mvvm services (DevExpress is not served here): service containers, view-model support interfaces, message box service.
using System.Windows.Forms;

namespace DevExpress.Mvvm
{
    public interface IServiceContainer
    {
        void RegisterService(object service);
        T GetService<T>() where T : class;
    }

    public interface ISupportServices { IServiceContainer ServiceContainer { get; } }
    public interface ISupportParentViewModel { object ParentViewModel { get; set; } }
    public interface ISupportParameter { object Parameter { get; set; } }

    /// <summary>Services are found by any type they implement; the last registered wins. A miss falls back to the
    /// parent view model's container, then to Default, which always answers IMessageBoxService with a WinForms message box.</summary>
    public class ServiceContainer : IServiceContainer
    {
        public static IServiceContainer Default { get; } = CreateDefault();

        static ServiceContainer CreateDefault()
        {
            var container = new ServiceContainer(null);
            container.RegisterService(new Native.WinFormsMessageBoxService());
            return container;
        }

        readonly List<object> services = new();
        readonly Func<object> parentViewModel;

        public ServiceContainer(Func<object> parentViewModel) { this.parentViewModel = parentViewModel; }

        public void RegisterService(object service)
        {
            services.Remove(service);
            services.Add(service);
        }

        public T GetService<T>() where T : class
        {
            for (int i = services.Count - 1; i >= 0; i--)
                if (services[i] is T found) return found;
            if (this == Default) return null;
            if (parentViewModel?.Invoke() is ISupportServices parent && parent.ServiceContainer != this)
                return parent.ServiceContainer.GetService<T>();
            return Default.GetService<T>();
        }
    }

    public enum MessageButton { OK, OKCancel, YesNoCancel, YesNo }
    public enum MessageIcon { None, Error, Question, Warning, Information }
    public enum MessageResult { None, OK, Cancel, Yes, No }

    public interface IMessageBoxService
    {
        MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button, MessageIcon icon);
    }
}

namespace DevExpress.Mvvm.Native
{
    /// <summary>The default IMessageBoxService: a modal System.Windows.Forms.MessageBox.</summary>
    public class WinFormsMessageBoxService : IMessageBoxService
    {
        public MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button, MessageIcon icon)
        {
            var buttons = button switch
            {
                MessageButton.OKCancel => MessageBoxButtons.OKCancel,
                MessageButton.YesNoCancel => MessageBoxButtons.YesNoCancel,
                MessageButton.YesNo => MessageBoxButtons.YesNo,
                _ => MessageBoxButtons.OK
            };
            var boxIcon = icon switch
            {
                MessageIcon.Error => MessageBoxIcon.Error,
                MessageIcon.Question => MessageBoxIcon.Question,
                MessageIcon.Warning => MessageBoxIcon.Warning,
                MessageIcon.Information => MessageBoxIcon.Information,
                _ => MessageBoxIcon.None
            };
            return MessageBox.Show(messageBoxText, caption, buttons, boxIcon) switch
            {
                DialogResult.OK => MessageResult.OK,
                DialogResult.Cancel => MessageResult.Cancel,
                DialogResult.Yes => MessageResult.Yes,
                DialogResult.No => MessageResult.No,
                _ => MessageResult.None
            };
        }
    }
}
