namespace reg.reg
{
    /// <summary>
    /// The licence data the program reads from the registration (Registration2.getData).
    /// </summary>
    public enum registrationKey
    {
        nazwaLicencji,
        name,
        company,
        userName,
        adress,
        city,
        zipCode,
        email,
        phoneNumbe
    }
}
