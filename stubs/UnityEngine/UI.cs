// Stand-in for Unity's UI package (UnityEngine.UI): the Button and Image behaviours the scripts switch off.
namespace UnityEngine.UI
{
    public class Button : Behaviour { }

    public class Image : Behaviour { }
}
