// Stand-in for the Codicode EmailValidator package (not served here): EmailValidator.Check_Syntax,
// a syntax check of one e-mail address.
namespace Codicode
{
    public class EmailValidator
    {
        public bool Check_Syntax(string address)
        {
            return IsValid(address);
        }

        private const string LocalSpecials = "!#$%&'*+-/=?^_`{|}~";

        private static bool IsValid(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return false;
            }
            int at = address.LastIndexOf('@');
            if (at <= 0 || at == address.Length - 1)
            {
                return false;
            }
            string local = address.Substring(0, at);
            string domain = address.Substring(at + 1);
            return IsValidLocalPart(local) && IsValidDomain(domain);
        }

        private static bool IsValidLocalPart(string local)
        {
            if (local.Length > 64 || local.StartsWith(".") || local.EndsWith(".") || local.Contains(".."))
            {
                return false;
            }
            foreach (char c in local)
            {
                if (!IsAsciiLetterOrDigit(c) && c != '.' && LocalSpecials.IndexOf(c) < 0)
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsValidDomain(string domain)
        {
            if (domain.Length > 255)
            {
                return false;
            }
            // Splitting also rejects leading, trailing and consecutive dots as empty labels.
            string[] labels = domain.Split('.');
            if (labels.Length < 2)
            {
                return false;
            }
            foreach (string label in labels)
            {
                if (label.Length == 0 || label.Length > 63 || label.StartsWith("-") || label.EndsWith("-"))
                {
                    return false;
                }
                foreach (char c in label)
                {
                    if (!IsAsciiLetterOrDigit(c) && c != '-')
                    {
                        return false;
                    }
                }
            }
            // A top-level domain is never all digits.
            string top = labels[labels.Length - 1];
            foreach (char c in top)
            {
                if (!char.IsDigit(c))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsAsciiLetterOrDigit(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9');
        }
    }
}
