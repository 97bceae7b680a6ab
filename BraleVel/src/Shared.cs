/*
 * Holds one static import file id shared across the add-in, initially empty.
 */
using Autodesk.Fabrication;

namespace BraleVel
{
    public class Shared
    {
        public Shared() { }
        
        public static string ImportFileId = string.Empty;
    }
}
