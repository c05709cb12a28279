namespace Cybele.Thinfinity.Settings.VirtualUI
{
	 using System;
	 using System.Runtime.InteropServices;
	 
	 using System.Runtime.InteropServices.ComTypes;

	 
	///<summary>
	///Thinfinity® VirtualUI IIPListItem
	///</summary>  
	[Guid("F2F2F071-D5DB-4FB1-A2DE-D9976F359946")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IIPListItem { 
		/// <summary>
		/// Read-write, unlike the other two members, so a COM client can change the address of an
		/// existing entry.
		/// </summary>
		string Address {get; set;}
		
		bool Persistent{get;}
		
		string Expiration{get;}
	}
	 
	///<summary>
	///Thinfinity® VirtualUI IUser
	///</summary>  
	[Guid("0BA574FB-8F9D-4B7B-97FC-C869231B4E6E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUser { 
		 /// <summary>
		 /// Tells whether the account is a user or a group; a group is reported as UT_GROUP.
		 /// </summary>
		 UserType UserType {get;}
		 
		 string SamCompatible {get;}
	}
	 
	///<summary>
	///Used internally by Thinfinity® VirtualUI for configuration load balancing options.
	///</summary>  
	public enum LoadBalancingMethod {
		/// <summary>
		/// The explicit values are what crosses the COM boundary, so renumbering or reordering
		/// these members changes what existing clients read and write.
		/// </summary>
		BREADTH_FIRST = 0,
		DEPTH_FIRST = 1
	}
	 
	///<summary>
	///Used internally by Thinfinity® VirtualUI to define the profile type.
	///</summary>  
	public enum ProfileKind {
		PROFILE_APP = 0,
		PROFILE_WEBLINK = 1
	}
	 
	///<summary>
	///Used internally by Thinfinity® VirtualUI for internal URI declarations.
	///</summary>  
	public enum Protocol {
		PROTO_HTTP = 0,
		PROTO_HTTPS = 1
	}
	 
	///<summary>
	///Used internally by Thinfinity® VirtualUI for import / export UserGroup configuration.
	///</summary>  
	public enum RestrictionAction {
		/// <summary>
		/// RESTRICTION_NONE is zero, so an unset field defaults to no restriction rather than to
		/// allow or block.
		/// </summary>
		RESTRICTION_NONE = 0,
		RESTRICTION_ALLOW = 1,
		RESTRICTION_BLOCK = 2
	}
	 
	///<summary>
	///Thinfinity® VirtualUI's Session account type.
	///</summary>  
	public enum SessionAccount {
		SESSION_ACCOUNT_LOGGED = 0,
		SESSION_ACCOUNT_CUSTOM = 1,
		SESSION_ACCOUNT_CONSOLE = 2
	}
	 
	///<summary>
	///Thinfinity® VirtualUI's Session mode type.
	///</summary>  
	public enum SessionMode {
		SESSION_MULTI_BROWSERS = 0,
		SESSION_ONE_BROWSER = 1
	}
	 
	///<summary>
	///Thinfinity® VirtualUI's Setup mode type.
	///</summary>  
	public enum SetupMode {
		/// <summary>
		/// SETUP_NONE is zero and is therefore the default for an unset setup mode.
		/// </summary>
		SETUP_NONE = 0,
		SETUP_STANDALONE = 1,
		SETUP_LOADBALANCING = 2
	}
	 
	///<summary>
	///Determines if this object is a user or a group.
	///</summary>  
	public enum UserType {
		UT_USER = 0,
		UT_GROUP = 1
	}
}
