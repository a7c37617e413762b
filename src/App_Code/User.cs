namespace FT.EndUserDetails
{
    public class User
    {
        public string IncrementalId, Mode, NewUserRegistrationId, GroupId, UserId, Role, FirstName, LastName, DateOfBirth, Gender, FatherHusbandName, PANNo, AddressLine1, AddressLine2, AddressLine3, State, City, PINCode, Phone, MobileNo, Fax, EMailId, Occupation, TaxStatus, Password, ActivationGUID;
        public int ProductsAllowed, Category, Status, PwdSendMode;
        public bool LoginThroughOdin, OdinUser, IsKYCCompleted, IsForm60Submitted;
    }

    public enum UserType { Staff }

    public enum UserStatus { Activated }

    public enum UserRole { GenericRole }
}
