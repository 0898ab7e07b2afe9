// Stand-in for the outside services library, which cannot be had here. It holds only what the
// library names: the type of a property of ApplicationSessionInformation and the namespace that
// Logs.cs imports. The real assembly can take its place.
namespace AspenAOTServices
{
    public class AspenOneServices
    {
    }
}

namespace AspenTech.AspenOperatorTraining.Services
{
    internal static class NamespaceMarker
    {
    }
}
