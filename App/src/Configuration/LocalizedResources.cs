using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace App.Configuration
{
	
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class LocalizedResources
	{
		
		internal LocalizedResources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (System.Object.ReferenceEquals(LocalizedResources.resourceMan, null))
				{
					System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("QuaroRo.BUFQuery.Language.MultiLang", typeof(LocalizedResources).Assembly);
					LocalizedResources.resourceMan = resourceManager;
				}
				return LocalizedResources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return LocalizedResources.resourceCulture;
			}
			set
			{
				LocalizedResources.resourceCulture = value;
			}
		}

		private static System.Resources.ResourceManager resourceMan;

		private static CultureInfo resourceCulture;
	}
}
