/*
 * A saved password row for SQLite, keyed by its Guid.
 */
using SQLite;

namespace PasswordGenerator.Model;

/// <summary>
/// One saved password; Value holds the encrypted text.
/// </summary>
public class PasswordEntity
{
    [PrimaryKey]
    public Guid Id { get; set; }
    public string Value { get; set; }
    public string Tag { get; set; }
    public string Icon { get; set; }
    public string LoginOrEmail { get; set; }
    public string Comment { get; set; }
    public DateTime LastModifiedDate { get; set; }

    /// <summary>
    /// SQLite builds rows through this constructor and then sets the properties.
    /// </summary>
    public PasswordEntity()
    {
    }

    public PasswordEntity(string value, string tag, string icon, string login, string comment)
    {
        // A fresh Guid for each new entity; the date is taken in UTC.
        Id = Guid.NewGuid();
        Value = value;
        Tag = tag;
        Icon = icon;
        LoginOrEmail = login;
        Comment = comment;
        LastModifiedDate = DateTime.UtcNow;
    }
}
