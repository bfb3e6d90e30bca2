using Xunit;

// The engine stand-in is static (one scene at a time), so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Launch
{
    // A launch brought to the home page as a player does: privacy accepted, story skipped.
    public static Session Home(string prefsPath = null)
    {
        Session s = new Session(prefsPath);
        s.Do("click Engine Privacy_Accept_Btn");
        s.Do("click Story Skip_Btn");
        return s;
    }
}
