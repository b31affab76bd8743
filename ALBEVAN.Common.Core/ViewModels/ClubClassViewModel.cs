/*
 * View model holding one display name, made by prefixing the given club class name with a middle
 * dot and two spaces.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using Cirrious.MvvmCross.Plugins.Location;

namespace ALBEVAN.Common.Core.ViewModels
{
	public class ClubClassViewModel : MvxViewModel
	{
		public ClubClassViewModel (string name)
		{
			Name = String.Format("{0}  {1}", '·', name);
		}

		public string Name { get; set; }
	}
}
