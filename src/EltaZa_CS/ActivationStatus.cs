namespace EltaZa
{
    public enum ActivationStatus
    {
        Unavailable = 0,
        Permanent = 2,
        Temporary = 4,
        Expired = 8,
    }
}
