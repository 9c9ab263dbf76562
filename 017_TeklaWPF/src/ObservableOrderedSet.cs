/*
 * Observable collection that silently drops duplicates, keeping insertion order.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace Tekla.WPF
{
	[DebuggerDisplay( "Count = {Count}" )]
	public class ObservableOrderedSet<TItem> : ObservableCollection<TItem>, IObservableCollection<TItem>
	{
		protected override void SetItem( int index, TItem item )
		{
			// Replacement is allowed with a new item or with the one already at that index; an
			// item present elsewhere is ignored.
			if ( !Contains( item ) || this[ index ].Equals( item ) )
				base.SetItem( index, item );
		}
		protected override void InsertItem( int index, TItem item )
		{
			// Add and Insert both arrive here, so a duplicate is dropped with no change
			// notification.
			if ( !Contains( item ) )
				base.InsertItem( index, item );
		}
	}
}
