// Stand-in of the tween library (not the library): only its namespace, which two scripts import.
namespace DG.Tweening
{
}
