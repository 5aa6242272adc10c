// Stand-in for the DOTween package: the scripts import its namespace and call nothing in it.
namespace DG.Tweening
{
    class Unused
    {
    }
}
