using Xunit;

// The engine stand-in is static (one scene at a time), so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Launch
{
    // A first launch past the privacy prompt: GamePlay loaded, its story open.
    public static Session GamePlay(string prefsPath = null)
    {
        gamelogic_engine.show_fulladscounter = 0; // closed runs, counted from 0 in a new process
        Session s = new Session(prefsPath);
        s.Do("click Engine Privacy_Accept_Btn");
        return s;
    }

    // A launch brought to the home page as a player does: privacy accepted, story skipped.
    public static Session Home(string prefsPath = null)
    {
        Session s = GamePlay(prefsPath);
        s.Do("click Story Skip_Btn");
        return s;
    }
}
