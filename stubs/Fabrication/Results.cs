// Stand-in for the Autodesk Fabrication API (the CAD host cannot be had here): the result of a database call.
namespace Autodesk.Fabrication.Results;

public enum ResultStatus
{
    OK,
    Failed
}

public class ResultBase
{
    public ResultStatus Status { get; }

    internal ResultBase(ResultStatus status)
    {
        Status = status;
    }
}
