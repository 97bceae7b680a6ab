/*
 * Starts a process identified only by a name string.
 */
namespace BraleVel.Services
{
    public interface IProcessExecutionService
    {
        void ExecuteProcess(string name);
    }
}
