// Plain stand-in for the Mad Level Manager asset, which no registry serves: the name of the level
// that the host loaded, and nothing else.
namespace MadLevelManager
{
    public static class MadLevel
    {
        public static string currentLevelName;
    }
}
