// Stand-in of java.io.File: a path on the phone's storage.
namespace Java.IO
{
    public sealed class File
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }

        public override string ToString() => AbsolutePath;
    }
}
