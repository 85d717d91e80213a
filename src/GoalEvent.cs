/// <summary>
/// Handler signature taking a goal flag and the Area involved.
/// </summary>
public delegate void GoalEvent(bool isGoal, Area area);
