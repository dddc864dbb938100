// Stand-in of android.content.Context: what an activity is to the code that asks for one.
namespace Android.Content
{
    public abstract class Context
    {
    }
}
