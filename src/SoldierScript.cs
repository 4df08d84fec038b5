/// <summary>
/// A concrete enemy that only inherits die from EnemyAbstractScript.
/// </summary>
public class SoldierScript : EnemyAbstractScript { }
