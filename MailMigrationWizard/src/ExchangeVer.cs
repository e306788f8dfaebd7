/*
 * Names four Exchange Server releases, newest first; without explicit values, 2013 is zero.
 */
namespace MailMigrationWizard
{
	public enum ExchangeVer
	{
		Exchange_Server_2013,
		Exchange_Server_2010,
		Exchange_Server_2007,
		Exchange_Server_2003
	}
}
