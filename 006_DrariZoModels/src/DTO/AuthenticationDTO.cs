/*
 * Carries an email and password pair for a sign-in request.
 */
namespace DrariZo.Models.DTO
{
    public class AuthenticationDTO
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
