namespace Tekla.ModelSharingFoundation.Data.Analysis
{
	/// <summary>
	/// Describes the exact match of two objects from the same or different models.
	/// </summary>
	public class ExactMatch
	{
		/// <summary>
		/// Both entities are held as given, with no null check and no type constraint, so either
		/// side may be null or of any type.
		/// </summary>
		private readonly object _firstEntity;
		private readonly object _secondEntity;

		/// <summary>
		/// Creates an instance of ExactMatch
		/// </summary>
		/// <param name="firstEntity">The first entity of the match</param>
		/// <param name="secondEntity">The second entity of the match</param>
		public ExactMatch(object firstEntity, object secondEntity)
		{
			// The order is kept as passed, so swapping the arguments swaps FirstEntity and
			// SecondEntity; equality of matches is by reference only.
			_firstEntity = firstEntity;
			_secondEntity = secondEntity;
		}

		/// <summary>
		/// Gets the first object of the match
		/// </summary>
		[System.Obsolete("Use property FirstEntity instead")]
		public object FirstObject
		{
			get { return _firstEntity; }
		}

		/// <summary>
		/// Gets the second object of the match
		/// </summary>
		[System.Obsolete("Use property SecondEntity instead")]
		public object SecondObject
		{
			get { return _secondEntity; }
		}

		/// <summary>
		/// Gets the first entity of the match
		/// </summary>
		public object FirstEntity
		{
			// Returns the same field as the obsolete FirstObject, so both properties always agree.
			get { return _firstEntity; }
		}

		/// <summary>
		/// Gets the second entity of the match
		/// </summary>
		public object SecondEntity
		{
			get { return _secondEntity; }
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			return string.Format("{0} is exatch match to {1} ", _firstEntity, _secondEntity);
		}
	}

}
