/// <summary>
/// Listener contract for one resource type, with add, remove, update and animate calls.
/// </summary>
public interface IResourcesListener
{
	void RemoveResourceListener();

	void AddResourceListener();

	void UpdateResources();

	void AnimateListener();

	ResourceType GetResourceType();
}
