/*
 * Plain holder of a user's first and last name, email, username and password for registration.
 */
namespace eCAM.Core.Models.Registration
{
    public class UserRegistrationData
    {
        public string FirstName { get; set; }
        public string Lastname { get; set; }
        public string Email { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
