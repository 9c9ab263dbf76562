namespace Tekla.ArrowheadOnline.Client
{
  /**
   * Result of an operation that opens an activation request message.
   */
  public class OpenActivationRequestMessageResult : Tenduke.Patterns.OperationResult
  {
		/// <summary>
		/// Result codes a caller can compare against the result code of an activation-request
		/// message result.
		/// </summary>
		public const string ResultCodeConstructingActivationMessageFailed = "ConstructingActivationMessageFailed";
		public const string ResultCodeRecipientEmailAddressMissing = "RecipientEmailAddressMissing";
		public const string ResultCodeOpenEmailClientFailed = "OpeningEmailClientFailed";

    /**
     * Constructor.
     */
    public OpenActivationRequestMessageResult() : base() {}

    /**
     * Constructor
     */
    public OpenActivationRequestMessageResult(string resultCode, string errorMessage, string errorTechnical) : base(resultCode, errorMessage, errorTechnical) {}
    
    /**
     * Constructor.
     * @param resultCode result code
     */
    public OpenActivationRequestMessageResult(string resultCode) : base(resultCode) {}
    
    /**
     * Constructor.
     * @param copy original result object
     */
    public OpenActivationRequestMessageResult(Tenduke.Patterns.OperationResult copy) : base(copy) {}
  }
}
