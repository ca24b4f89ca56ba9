// A plain stand-in for RAIN, the AI package whose waypoint rig the enemy follows, which no registry
// serves: the namespaces that src/ names, and a rig that holds the route's waypoints for the host to read.
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Action {}
namespace RAIN.Navigation {}
namespace RAIN.Navigation.Graph {}
namespace RAIN.Navigation.Targets {}
namespace RAIN.Navigation.NavigationMesh {}

namespace RAIN.Navigation.Waypoints {
	public class WaypointRig : MonoBehaviour {
		public WaypointSet WaypointSet = new();
	}

	public class WaypointSet {
		public List<Waypoint> Waypoints = new();

		public void RemoveAllWaypoints() => Waypoints.Clear();

		public void AddWaypointAtLocation(Vector3 position, string name, int index) =>
			Waypoints.Insert(index, new Waypoint { position = position });
	}

	public class Waypoint {
		public Vector3 position;
	}
}
