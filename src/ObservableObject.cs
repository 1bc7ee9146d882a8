/*
 * Base for objects that notify bindings of property changes and copy themselves through an
 * overridable Clone.
 */
using System.ComponentModel;

public class ObservableObject:INotifyPropertyChanged
{
	public virtual ObservableObject Clone(){return new ObservableObject();}
	public event PropertyChangedEventHandler PropertyChanged;
	protected void RaisePropertyChanged(string propertyName)
	{
		// Copying the handler first keeps it from turning null between the check and the call.
		PropertyChangedEventHandler handler=this.PropertyChanged;
        if (handler!= null)
        {
			handler(this,new PropertyChangedEventArgs(propertyName));
		}
	}
}
