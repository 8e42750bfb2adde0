namespace QSF.Services.Interfaces
{
    /// <summary>An example's view that wants to know when its page appears and disappears.</summary>
    public interface INavigationView
    {
        void OnAppearing();

        void OnDisappearing();
    }
}
