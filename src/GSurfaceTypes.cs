// The surface, pivot, drive and trail types that GAircraft's fields name. Their flight-model code
// is not part of this source, so each holds only what GAircraft uses.
public class GSurface
{
	public enum TSurfaceShapeType {plane};
	public enum TSurfaceBehaviourType {parent_behaviour};
}

public class GPivot {}
public class GDrive {}
public class GTrail {}
public class LabeledSurfaceDesc {}
public class LabeledSurfacePivotDesc {}
public class LabeledSurfaceMiscDesc {}
public class LabeledSurfaceDriveDesc {}
public class LabeledSurfaceTrailDesc {}
