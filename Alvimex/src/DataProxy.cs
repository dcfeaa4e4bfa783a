using System;
using System.Data;

public sealed class DataProxy
{
	public DataProxy()
	{
	}

	internal DataSet FetchDataSet(string query)
	{
		object[] obj = new object[2] { this, query };
		return (DataSet)ResourceHost.CreateHost().foy(ResourceHost.GetResourceStream(), "", obj);
	}

	public void Refresh()
	{
		object[] array = new object[1] { this };
		ResourceHost.CreateHost().ddk(ResourceHost.GetResourceStream(), "", array);
	}

	private void Reload()
	{
		object[] array = new object[1] { this };
		ResourceHost.CreateHost().ddk(ResourceHost.GetResourceStream(), "", array);
	}

	private DateTime GetTimestamp(string query)
	{
		object[] obj = new object[2] { this, query };
		return (DateTime)ResourceHost.CreateHost().foy(ResourceHost.GetResourceStream(), "", obj);
	}
}
