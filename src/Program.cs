/*
 * Starts the message loop with the category overview as main form.
 */
using System;
using System.Windows.Forms;
namespace MobileStreams
{
	static class Program
	{

		[MTAThread]
		static void Main() 
		{
			Application.Run(new frmOverviewCategories());
		}

	}
}
