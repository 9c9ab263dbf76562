namespace Tekla.ModelSharingFoundation.Data.Interop
{
    /// <summary>
    /// The engine handles of one rendering context root (world, window, scene and scene context), so
    /// that a viewport can show the model they belong to.
    /// </summary>
    public class ViewBinding
    {
        internal ViewBinding(dz_world_t worldId, dz_window_t windowId, dz_scene_t sceneId, dz_scenecontext_t sceneContextId)
        {
            WorldId = worldId;
            WindowId = windowId;
            SceneId = sceneId;
            SceneContextId = sceneContextId;
        }

        internal dz_world_t WorldId { get; private set; }

        internal dz_window_t WindowId { get; private set; }

        internal dz_scene_t SceneId { get; private set; }

        internal dz_scenecontext_t SceneContextId { get; private set; }
    }
}
