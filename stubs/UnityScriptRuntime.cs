// Stand-in for the UnityScript runtime (Boo.Lang), outside code that no registry serves: only the
// member that the dialog system's callbacks use.
namespace Boo.Lang
{
    public interface ICallable
    {
        object Call(object[] args);
    }
}
