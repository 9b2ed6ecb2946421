// Stand-in for the Unity IAP plug-in (UnityEngine.Purchasing), a billing service that is not
// rebuilt: the scripts import the namespace and use nothing in it, so no purchase is ever made.
namespace UnityEngine.Purchasing
{
}
