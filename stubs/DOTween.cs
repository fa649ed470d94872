// Stand-in for DOTween: src/ imports DG.Tweening but uses nothing from it.
namespace DG.Tweening
{
	static class Namespace
	{
	}
}
