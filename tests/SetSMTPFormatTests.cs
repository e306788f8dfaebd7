/*
 * Checks how SetSMTPFormat turns directory-style names into mail addresses, either from a pattern
 * and a domain or from a name table, and how semicolon-separated lists are handled. With the check
 * flag off, the input comes back unchanged, surrounding spaces included.
 */
using System.Collections.Generic;
using CheckLDAP;
using Xunit;

namespace Tests
{
    public class SetSMTPFormatTests
    {
        static readonly Dictionary<string, string> s_objTable = new Dictionary<string, string> { { "John Smith", "jsmith@example.com" } };

        [Fact]
        public void PatternModeBuildsTheAddressFromTheCommonName()
        {
            // In the pattern, firstname and lastname take the first and last word of the common
            // name, which runs up to the first slash or to the end of the text.
            SetSMTPFormat objFormat = new SetSMTPFormat("firstname.lastname@domainname", "example.com", true);
            Assert.Equal("John.Smith@example.com", objFormat.checkLDAPAddress("CN=John Smith/OU=Sales/O=Org"));
            Assert.Equal("John.Smith@example.com", objFormat.checkLDAPAddress("CN=John Smith"));
        }

        [Fact]
        public void LookupModeTakesTheAddressFromTheTable()
        {
            SetSMTPFormat objFormat = new SetSMTPFormat(s_objTable, true);
            Assert.Equal("jsmith@example.com", objFormat.checkLDAPAddress("CN=John Smith/O=Org"));
        }

        [Fact]
        public void CheckOffReturnsTheInputUntouched()
        {
            SetSMTPFormat objFormat = new SetSMTPFormat("firstname.lastname@domainname", "example.com", false);
            Assert.Equal(" CN=John Smith/O=Org ", objFormat.checkLDAPAddress(" CN=John Smith/O=Org "));
        }

        [Fact]
        public void LowerCaseCnIsFoundLikeUpperCase()
        {
            SetSMTPFormat objFormat = new SetSMTPFormat("FI.lastname@domainname", "example.com", true);
            // FI keeps only the first letter of the first name, and a lowercase cn= prefix is
            // matched as well.
            Assert.Equal("J.Smith@example.com", objFormat.checkLDAPAddress("cn=John Smith/O=Org"));
        }

        [Fact]
        public void MixedListKeepsUnconvertedItemsAndJoinsThemWithSemicolons()
        {
            SetSMTPFormat objPattern = new SetSMTPFormat("firstname.lastname@domainname", "example.com", true);
            Assert.Equal("a@b.com;John.Smith@example.com", objPattern.checkLDAPAddress("a@b.com;CN=John Smith/O=Org"));
            // Items holding an @ stay as they are, an item with an empty CN= is kept unchanged,
            // and an item without CN= is still converted from the text before its first slash.
            Assert.Equal("a@b.com;CN=/O=Org;Jane.Doe@example.com", objPattern.checkLDAPAddress("a@b.com;CN=/O=Org;Jane Doe/O=Org"));

            SetSMTPFormat objLookup = new SetSMTPFormat(s_objTable, true);
            Assert.Equal("a@b.com;jsmith@example.com", objLookup.checkLDAPAddress("a@b.com;CN=John Smith/O=Org"));
        }

        [Fact]
        public void AnItemThatCannotBeConvertedIsKeptAsItStands()
        {
            SetSMTPFormat objFormat = new SetSMTPFormat("FI.lastname@domainname", "example.com", true);
            // A CN that is not the first part, or a blank CN, leaves the item as it stands.
            Assert.Equal("a@b.com;OU=Sales/CN=John Smith", objFormat.checkLDAPAddress("a@b.com;OU=Sales/CN=John Smith"));
            Assert.Equal("a@b.com;CN= /O=Org", objFormat.checkLDAPAddress("a@b.com;CN= /O=Org"));
        }

        [Fact]
        public void UnknownNameInTheTableGivesTheNameItself()
        {
            SetSMTPFormat objFormat = new SetSMTPFormat(s_objTable, true);
            // A common name missing from the table comes back as the plain name, not as an
            // address.
            Assert.Equal("Jane Doe", objFormat.checkLDAPAddress("CN=Jane Doe/O=Org"));
        }
    }
}
