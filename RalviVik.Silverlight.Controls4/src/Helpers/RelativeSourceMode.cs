namespace RalviVik.Silverlight.Controls4.Helpers
{
    /// <summary>
    /// 'ParentDataContext' is a virtual modifier (doesn't exist in Silverlight) that behaves like RelativeSource 'Self'. 
    /// It's purpose is to point Binding object to the DataContext of the parent view model disregarding current scope object.
    /// Name of the source object could be specified using 'Path' parameter of the Binding



    /// 	Example. 
    /// 	Source ViewModel:
    /// 	
    /// 	class Parent: INotifyPropertyChangedBase
    /// 	{
    /// 	    private Child child;
    /// 	    
    /// 	    public string Title
    /// 	    {
    /// 	        get { return "Hello World!"; }
    /// 	    }
    /// 	    
    /// 	    public Child Child
    /// 	    {
    /// 	        get { return child; }
    /// 	    }
    /// 	}
    /// 	
    /// 	class Child: INotifyPropertyChangedBase
    /// 	{
    /// 	    private Parent parent;
    /// 	    
    /// 	    public string Title
    /// 	    {
    /// 	        get { return "Grey and Boring Place!"; }
    /// 	    }
    /// 	    
    /// 	    public Parent Parent
    /// 	    {
    /// 	        get { return parent; }
    /// 	    }
    /// 	}
    /// 	
    /// 	
    /// 	<Border Background="AliceBlue">
    ///         <Border.DataContext>
    ///             <local:Parent />
    ///         </Border.DataContext>
    ///  
    ///         <StackPanel>
    ///             <TextBlock FontSize="30" Text="{Binding Title}" />
    ///             
    ///             <Border Background="Gray">
    ///                 <Border.DataContext>
    ///                     <local:Child />
    ///                 </Border.DataContext>
    ///                     
    ///                 <StackPanel>               
    ///                     <TextBlock FontSize="20" Text="{Binding Title}" />
    ///                     <TextBlock FontSize="20" Text="{Binding Parent.Title, 
    ///                                               RelativeSource={RelativeSource 'ParentDataContext'}}" />
    ///                 </StackPanel>    
    ///             </Border>
    ///         </StackPanel>
    ///     </Border>
    /// 
    /// 	This example gets next UI layout (black value is Parent, red value is Child): 
    /// 	
    /// 	Hello World!
    /// 	Hello World!
    /// 	Grey and Boring Place! 
    /// 
    /// </summary>
    public enum RelativeSourceMode
    {
        /// <summary>
        /// No relative source modifier; the binding uses its normal source.
        /// </summary>
        None,
        /// <summary>
        /// 'ParentDataContext' is a virtual modifier (doesn't exist in Silverlight) that behaves like RelativeSource 'Self'. 
        /// It's purpose is to point Binding object to the DataContext of the parent view model disregarding current scope object.
        /// Name of the source object could be specified using 'Path' parameter of the Binding.
        /// 
        /// 	Example. 
        /// 	Source ViewModel:
        /// 	
        /// 	class Parent: INotifyPropertyChangedBase
        /// 	{
        /// 	    private Child child;
        /// 	    
        /// 	    public string Title
        /// 	    {
        /// 	        get { return "Hello World!"; }
        /// 	    }
        /// 	    
        /// 	    public Child Child
        /// 	    {
        /// 	        get { return child; }
        /// 	    }
        /// 	}
        /// 	
        /// 	class Child: INotifyPropertyChangedBase
        /// 	{
        /// 	    private Parent parent;
        /// 	    
        /// 	    public string Title
        /// 	    {
        /// 	        get { return "Grey and Boring Place!"; }
        /// 	    }
        /// 	    
        /// 	    public Parent Parent
        /// 	    {
        /// 	        get { return parent; }
        /// 	    }
        /// 	}
        /// 	
        /// 	
        /// 	<Border Background="AliceBlue">
        ///         <Border.DataContext>
        ///             <local:Parent />
        ///         </Border.DataContext>
        ///  
        ///         <StackPanel>
        ///             <TextBlock FontSize="30" Text="{Binding Title}" />
        ///             
        ///             <Border Background="Gray">
        ///                 <Border.DataContext>
        ///                     <local:Child />
        ///                 </Border.DataContext>
        ///                     
        ///                 <StackPanel>               
        ///                     <TextBlock FontSize="20" Text="{Binding Title}" />
        ///                     <TextBlock FontSize="20" Text="{Binding Parent.Title, 
        ///                                               RelativeSource={RelativeSource 'ParentDataContext'}}" />
        ///                 </StackPanel>    
        ///             </Border>
        ///         </StackPanel>
        ///     </Border>
        /// 
        /// 	This example gets next UI layout (black value is Parent, red value is Child): 
        /// 	
        /// 	Hello World!
        /// 	Hello World!
        /// 	Grey and Boring Place! 
        /// 
        /// </summary>        
        ParentDataContext,
        /// <summary>
        /// Searches up the visual tree for an ancestor to use as the binding source.
        /// </summary>
        FindAncestor
    }
}
