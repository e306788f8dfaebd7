/*
 * Lists four export targets as an enum; PST, being first, is zero.
 */
namespace MailMigrationWizard
{
	public enum ExportAS
	{
		PST,
		Exchange,
		Office365,
		GoogleApps
	}
}
