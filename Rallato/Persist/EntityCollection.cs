/*
 * The list of records every query returns. Its indexer is typed object, so a grid bound to it
 * takes its columns from the records themselves.
 */
using System.Collections;

namespace Rallato.Persist
{
	public class EntityCollection : CollectionBase
	{
		public object this[int index]
		{
			get { return List[index]; }
			set { List[index] = value; }
		}

		public int Add(object entity)
		{
			return List.Add(entity);
		}

		public void Insert(int index, object entity)
		{
			List.Insert(index, entity);
		}

		/// <summary>Adds every record of <paramref name="other"/> at the end.</summary>
		public void Append(EntityCollection other)
		{
			foreach (object e in other) List.Add(e);
		}

		public void Sort(IComparer comparer)
		{
			InnerList.Sort(comparer);
		}
	}
}
