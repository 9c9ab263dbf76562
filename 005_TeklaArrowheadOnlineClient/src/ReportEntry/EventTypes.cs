namespace Tekla.ArrowheadOnline.Client.ReportEntry
{
	/**
	 * Client session event types.
	 */
	public enum ClientSessionEventType
	{
		Undefined,
		SessionStart,
		SessionEnd
	}

	/**
	 * Project event types.
	 */
	public enum ProjectEventType
	{
		Undefined,
		ProjectCreated,
		ProjectRemoved,
		ProjectOpened,
		ProjectClosed,
		ModelAdded,
		ModelRemoved
	}

	/**
	 * Model event types.
	 */
	public enum ModelEventType
	{
		Undefined,
		ModelAdded,
		ModelRemoved,
		ModelOpened,
		ModelClosed
	}
}
