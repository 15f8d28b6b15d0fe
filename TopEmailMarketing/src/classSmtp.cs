/*
 * Holds SMTP user, password, host and port, all kept as strings.
 */
using System;

public class classSmtp
{
    public String smtpUser { get; set; }
    public String smtpPass { get; set; }
    public String smtpHost { get; set; }
    public String smtpPort { get; set; }
}    
