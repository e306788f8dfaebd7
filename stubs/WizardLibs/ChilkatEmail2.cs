// Stand-in for the Chilkat mail COM interface (CHILKATMAILLib2), which can't be had: the type that
// MainForm casts the registered COM class to. No class implements it here, so that cast never
// succeeds and the wizard's first run goes on to register the component.
namespace CHILKATMAILLib2
{
    public interface ChilkatEmail2
    {
    }
}
