using Tekla.XmlSerialization;

namespace Tekla.Network.Services
{
    #region References

    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;    
    using System.IO;
    using Tekla.ArrowheadOnline.Client;
    
    #endregion

    /// <summary>
    /// Represents evaluation status with number of start ups used.
    /// </summary>
    [Serializable]
    public sealed class EvaluationStatus
    {
        /// <summary>
        /// Represents an erroneous situation e.g can't load XString from OSO.
        /// </summary>
        public static readonly EvaluationStatus ExpiredEvaluation = new EvaluationStatus { NumberOfStartUps = AllowedStartUps + 1 };

        /// <summary>
        /// Represents a fresh installation: a new status each time, as the caller consumes start-ups on it.
        /// </summary>
        public static EvaluationStatus FreshInstallation { get { return new EvaluationStatus { NumberOfStartUps = 0 }; } }

        /// <summary>
        /// Evaluation is allowed to do 10 start ups.
        /// </summary>
        public const int AllowedStartUps = 10;

        /// <summary>
        /// Number of start ups used for evaluation.
        /// </summary>
        public int NumberOfStartUps { get; set; }
     
        /// <summary>
        /// Use one start up for evaluation.
        /// </summary>
        public void ConsumeStartUp()
        {
            NumberOfStartUps++;
        }
    }

    /// <summary>
    /// Implements <see cref="IApplicationLicense"/> contract for system entitlement management in Tekla Online.
    /// </summary>
    [Export(typeof(IApplicationLicense))]    
    internal sealed class ApplicationLicense : NetworkService, IApplicationLicense
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationLicense"/> class.
        /// </summary>
        public ApplicationLicense()
        {
            if (!IsActivated)
            {
                // Constructing the service counts one evaluation start-up when the product is not
                // activated. Each construction therefore uses up a start-up.
                CheckAndSetEvaluationStatus();            
            }
        }

        /// <summary>
        /// Synchronously activates installation as fully licensed product.
        /// </summary>
        public void Activate()
        {
            Call(Installation.Activate);
            // After activation both counters are 0. HasEvaluationExpired keeps any earlier value.
            EvaluationStartUpsUsed = 0;
            EvaluationStartUpsLeft = 0;
        }

        /// <summary>
        /// Asynchronously activates installation as fully licensed product.
        /// </summary>
        public void ActivateAsync()
        {
            var task = Async.Run(Activate);
            Async.Await(task, t => ActivateCompleted.Raise(this, new AsyncCompletedEventArgs(t.Exception, t.IsCanceled, null)));
        }

        /// <summary>
        /// Start up evaluation.
        /// </summary>
        private void CheckAndSetEvaluationStatus()
        {
            var activationRequiredData = Installation.ActivationRequiredData;

            EvaluationStatus evalStatus;
            try
            {
                // With no stored data this is a fresh installation, so the count begins at 0. The
                // first run then consumes a start-up and ends with 1.
                evalStatus = (activationRequiredData == null)
                                 ? EvaluationStatus.FreshInstallation
                                 : new StringReader(activationRequiredData).ReadXml<EvaluationStatus>();
                
                // This consumes the start-up inside the try block, so a read or parse failure
                // falls through to the expired status.
                evalStatus.ConsumeStartUp();
            }
            catch (Exception)
            {
                // Any failure to read the stored status is treated as an expired evaluation.
                evalStatus = EvaluationStatus.ExpiredEvaluation;
                DebugOutput.WriteLine(this, "[{0} UTC] Evaluation error.", DateTime.UtcNow);
            }

            if (evalStatus.NumberOfStartUps == 1)
            {
                DebugOutput.WriteLine(this, "[{0} UTC] First evaluation startup.", DateTime.UtcNow);
            }

            if (evalStatus.NumberOfStartUps == EvaluationStatus.AllowedStartUps - 1)
            {
                DebugOutput.WriteLine(this, "[{0} UTC] Second last evaluation startup.", DateTime.UtcNow);
            }
            
            if (evalStatus.NumberOfStartUps == EvaluationStatus.AllowedStartUps)
            {
                DebugOutput.WriteLine(this, "[{0} UTC] Last evaluation startup.", DateTime.UtcNow);
            }
            
            if (evalStatus.NumberOfStartUps > EvaluationStatus.AllowedStartUps)
            {
                HasEvaluationExpired = true;

                DebugOutput.WriteLine(this, "[{0} UTC] Evaluation has expired.", DateTime.UtcNow);
            }
          
            EvaluationStartUpsUsed = evalStatus.NumberOfStartUps;
            var startUpsLeft = EvaluationStatus.AllowedStartUps - EvaluationStartUpsUsed;
            // The value is clamped at 0. For example, 11 used start-ups gives 10 − 11 = −1, which
            // is reported as 0 left.
            EvaluationStartUpsLeft = startUpsLeft < 0 ? 0 : startUpsLeft;

            var textWriter = new StringWriter();
            textWriter.WriteXml(evalStatus);

            // The incremented status is written back so the next start-up continues from this
            // count. An expired status is stored too, so the evaluation stays expired.
            Installation.ActivationRequiredData = textWriter.ToString();
        }

        /// <summary>
        /// Occurs when product activation is complete.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ActivateCompleted;        

        /// <summary>
        /// Determines whether installation is activated.
        /// </summary>
        public bool IsActivated
        {
            get { return Installation.Activated; }
        }

        /// <summary>
        /// Has evaluation period expired.
        /// </summary>
        public bool HasEvaluationExpired { get; private set; }

        /// <summary>
        /// Number of evaluation start ups used.
        /// </summary>
        public int EvaluationStartUpsUsed { get; private set; }

        /// <summary>
        /// Number of evaluation start ups left.
        /// </summary>
        public int EvaluationStartUpsLeft { get; private set; }
    }
}
