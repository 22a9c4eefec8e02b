/*
 * A list of images loaded from the image resources of a resource file, in the order of their
 * resource names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace Rallato.Controls
{
	public class RallatoImageList
	{
		private readonly List<Image> m_Images = new List<Image>();

		/// <summary>Replaces the list with every image (bitmap or icon) of <paramref name="rm"/>, ordered by resource name.</summary>
		public void Load(ResourceManager rm)
		{
			m_Images.Clear();
			ResourceSet set = rm.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
			foreach (DictionaryEntry e in set.Cast<DictionaryEntry>().OrderBy(d => (string)d.Key, StringComparer.Ordinal))
			{
				if (e.Value is Image) m_Images.Add((Image)e.Value);
				else if (e.Value is Icon) m_Images.Add(((Icon)e.Value).ToBitmap());
			}
		}

		public Image this[int index]
		{
			get { return m_Images[index]; }
		}
	}
}
