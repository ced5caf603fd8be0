// Stand-in for the EasyRoads3D road-building package: only its namespace, which a script imports and
// does not otherwise use.
namespace EasyRoads3D
{
	internal static class Marker { }
}
