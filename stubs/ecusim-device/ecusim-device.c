/*
 * Stand-in for the ECUsim simulator device, a piece of hardware that is not rebuilt here.
 * It opens a pty, links it as /dev/serial/by-id/usb-Cyreza_ECUSim_2000_<serial>-if00-port0 (the
 * name Linux gives a USB serial device) and prints the link. Each command line ending in "\r"
 * gets an answer followed by the prompt ">": "OK" for the commands the program sends, a
 * description of itself for SI, and "?" for any other line. It ends when it is killed.
 * Usage: ecusim-device [serial]
 */
#include <errno.h>
#include <fcntl.h>
#include <pty.h>
#include <signal.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <termios.h>
#include <unistd.h>

static char link_path[256];

static void stop(int sig)
{
    unlink(link_path);
    _exit(0);
}

static void answer(int master, char *line, const char *serial)
{
    static const char *commands[] = { "SR", "SP", "SOMM", "SOMMT", "SF", "SOMT", NULL };
    char reply[256];
    char *word = strtok(line, " \t");
    const char *text = "?";
    if (word != NULL && strcmp(word, "SI") == 0) {
        snprintf(reply, sizeof reply, "ECUsim 2000 device stand-in, serial %s", serial);
        text = reply;
    }
    for (int i = 0; word != NULL && commands[i] != NULL; i++)
        if (strcmp(word, commands[i]) == 0) text = "OK";
    dprintf(master, "%s\r\n>", text);
}

int main(int argc, char **argv)
{
    const char *serial = argc > 1 ? argv[1] : "SIM00001";
    int master, slave;
    char name[128], line[512];
    size_t length = 0;
    struct termios raw;

    if (openpty(&master, &slave, name, NULL, NULL) < 0) { perror("openpty"); return 1; }
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);

    mkdir("/dev/serial", 0755);
    mkdir("/dev/serial/by-id", 0755);
    snprintf(link_path, sizeof link_path, "/dev/serial/by-id/usb-Cyreza_ECUSim_2000_%s-if00-port0", serial);
    unlink(link_path);
    if (symlink(name, link_path) < 0) { perror(link_path); return 1; }
    signal(SIGTERM, stop);
    signal(SIGINT, stop);
    printf("%s\n", link_path);
    fflush(stdout);

    /* The pty lives while the master is open. As on a real port, what the device sends while no
     * program has the port open is lost: once the last one closes it (reads give EIO), the replies
     * it left unread are dropped, so the next program does not read them. */
    close(slave);
    for (int dropped = 1;;) {
        char c;
        ssize_t n = read(master, &c, 1);
        if (n < 0 && errno == EIO) {
            if (!dropped) {
                slave = open(name, O_RDWR | O_NOCTTY);
                tcflush(slave, TCIFLUSH);
                close(slave);
                dropped = 1;
            }
            usleep(20000);
            continue;
        }
        if (n != 1) break;
        dropped = 0;
        if (c == '\r') {
            line[length] = '\0';
            answer(master, line, serial);
            length = 0;
        } else if (c != '\n' && length < sizeof line - 1) {
            line[length++] = c;
        }
    }
    stop(0);
    return 0;
}
