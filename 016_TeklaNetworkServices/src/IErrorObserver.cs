namespace Tekla.Network.Services
{
    #region References

    using System;

    #endregion

    /// <summary>
    /// Contract that handles fatal exception for the object that implements <see cref="IErrorObserver.Error"/> method.
    /// </summary>
    internal interface IErrorObserver
    {
        /// <summary>
        /// Fatal exception.
        /// </summary>
        /// <param name="error">Exception object</param>
        void Error(Exception error);
    }
}
