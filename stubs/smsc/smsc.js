// Stand-in SMSC for trying SmppClient, not a real SMSC: an SMPP 3.4 server on 127.0.0.1 that
// binds with one system_id and password, keeps the messages it is sent, answers query_sm and
// cancel_sm about them, and prints one line for each PDU it receives and answers.
// Usage: node smsc.js [port] [system_id] [password]
'use strict';
const smpp = require('smpp');

const port = Number(process.argv[2] || 2775);
const systemId = process.argv[3] || 'smppclient';
const password = process.argv[4] || 'secret';
const messages = new Map();
let lastId = 0;

// Schedule and validity stay as the client typed them, not turned into dates.
for (const command of Object.values(smpp.commands)) {
	for (const param of Object.values(command.params || {})) {
		if (param.filter === smpp.filters.time) {
			delete param.filter;
		}
	}
}

// One line for a PDU: its command, its status and each mandatory field, the text decoded for
// its data_coding where the smpp package knows that coding, else shown in hex.
function line(pdu) {
	const fields = Object.keys(smpp.commands[pdu.command].params || {}).map(name => {
		let value = pdu[name];
		if (name === 'short_message') {
			value = Buffer.isBuffer(value.message) ? value.message.toString('hex') : value.message;
		}
		return name + '=' + JSON.stringify(value);
	});
	return [pdu.command, 'command_status=' + pdu.command_status].concat(fields).join(' ');
}

smpp.createServer(session => {
	let bound = false;
	const answer = (pdu, fields) => {
		const response = pdu.response(fields);
		session.send(response);
		console.log('answered ' + line(response));
	};
	const whenBound = handle => pdu => bound ? handle(pdu) : answer(pdu, { command_status: smpp.ESME_RINVBNDSTS });

	session.on('pdu', pdu => console.log('received ' + line(pdu)));
	for (const bind of ['bind_transceiver', 'bind_transmitter', 'bind_receiver']) {
		session.on(bind, pdu => {
			const status = pdu.system_id !== systemId ? smpp.ESME_RINVSYSID : pdu.password !== password ? smpp.ESME_RINVPASWD : smpp.ESME_ROK;
			bound = status === smpp.ESME_ROK;
			answer(pdu, { command_status: status, system_id: 'smsc' });
		});
	}
	session.on('submit_sm', whenBound(pdu => {
		const id = (++lastId).toString(16).toUpperCase();
		messages.set(id, { pdu: pdu, state: smpp.MESSAGE_STATE.ENROUTE });
		answer(pdu, { message_id: id });
	}));
	session.on('query_sm', whenBound(pdu => {
		const message = messages.get(pdu.message_id);
		answer(pdu, message ? { message_id: pdu.message_id, message_state: message.state } : { command_status: smpp.ESME_RQUERYFAIL, message_id: pdu.message_id });
	}));
	session.on('cancel_sm', whenBound(pdu => {
		const message = messages.get(pdu.message_id);
		if (message && message.state === smpp.MESSAGE_STATE.ENROUTE) {
			message.state = smpp.MESSAGE_STATE.DELETED;
			answer(pdu);
		} else {
			answer(pdu, { command_status: smpp.ESME_RCANCELFAIL });
		}
	}));
	session.on('enquire_link', pdu => answer(pdu));
	session.on('unbind', pdu => {
		answer(pdu);
		session.close();
	});
	session.on('error', error => console.log('error ' + error.message));
}).listen(port, '127.0.0.1', () => console.log('listening on 127.0.0.1:' + port));
