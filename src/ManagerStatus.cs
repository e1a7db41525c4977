/// <summary>
/// Where a manager is in its startup; Managers waits until every one is Started.
/// </summary>
public enum ManagerStatus {
	Shutdown,
	Initializing,
	Started
}
