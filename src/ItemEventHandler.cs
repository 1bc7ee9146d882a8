/// <summary>
/// Event handler signature that receives the sender object and an ItemEventArgs instance.
/// </summary>
public delegate void ItemEventHandler(object sender, ItemEventArgs e);
